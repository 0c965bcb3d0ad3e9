/*
 * Keeps one shared table of s-expression values as public static fields of a class that has no
 * methods and no instance state. The Compound fields are declared with null. The StringAtom and
 * IntegerAtom fields are each constructed once, from literal text or a long number, when the
 * type's static initializers run. The literals spell ADO and ADODB member and enum names,
 * recordset, stream, parameter and connection member names, and fully qualified System.Data and
 * System.Text paths. Several enums also have their own name in a separate atom. Nothing is
 * readonly, so any code can replace a field, and every later reader of that field then gets the
 * replacement.
 */
using System;

namespace Zenletia.VBUpgrade.Maps {
  #region AdoConstantMaps
/// <summary>
/// Runtime serialization covers only instance fields, and this class declares none, so a serialized
/// AdoConstantMaps instance records no data. The static values below are never part of that stream;
/// they come from this process's own initializers and assignments.
/// </summary>
[System.Serializable()]
public class AdoConstantMaps 
{
/// <summary>
/// Like every Compound field in this class, z15559 is public, static and writable, and starts as
/// null. It is a single slot shared by every reader, so an assignment anywhere replaces the value
/// for all of them. Reading a member through it while it is still null throws
/// NullReferenceException.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z15559=null;
/// <summary>
/// The explicit null is the value a static reference field already has without an initializer, so
/// keeping or dropping it does not change what a reader sees before the first assignment.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z15555=null;
/// <summary>
/// Each Compound declaration is an independent reference slot: assigning m5534 leaves z15555,
/// z15523 and every other field unchanged.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m5534=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z15523=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z15517=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z15477=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z15475=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z15435=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z15429=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z15427=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z15425=null;
/// <summary>
/// m5378, like the z-prefixed fields around it, has no initializer other than null, so its place in
/// this run has no effect on the values of its neighbours.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m5378=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z15369=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m5360=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m5356=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m5352=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m5348=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m5344=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z15335=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z15331=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m5262=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m5258=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z15251=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z15249=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m5200=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m5190=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z15185=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z15181=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m5176=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z15171=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z15167=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z15163=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z15159=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m5142=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z15137=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z15133=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z15129=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m5124=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z15119=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m5114=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m5110=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z15099=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m5094=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m5090=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m5086=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z15079=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m5074=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m5070=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m5066=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m5062=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z15057=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m5050=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m5048=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m5046=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m5008=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z15003=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4998=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14993=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4988=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14981=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14979=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4926=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4924=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14869=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14867=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4826=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4764=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4752=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4740=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4728=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4716=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14693=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4678=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14663=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14651=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14639=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4636=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14619=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14597=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14593=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4582=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14551=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14519=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14481=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14447=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14441=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14415=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14373=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14359=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14353=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14339=null;
/// <summary>
/// Static field initializers run in the order they are written. None of these Compound initializers
/// reads another field, so reordering, adding or removing declarations in this run cannot expose a
/// half-built value to a neighbour.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14327=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14315=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4292=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4272=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4268=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4228=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4224=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4220=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4216=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4212=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14207=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14205=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14203=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4150=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4148=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4088=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4086=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4024=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4016=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13999=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3994=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13989=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3982=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3976=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3974=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3972=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3916=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13865=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13863=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13817=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3806=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13805=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13791=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3790=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13777=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3772=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13767=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3762=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3758=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13753=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3748=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3744=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3738=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13737=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3736=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13725=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13695=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3694=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13683=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13679=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13673=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3672=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3660=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3654=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3646=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3644=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3630=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3628=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13623=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13601=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13599=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13543=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13541=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3438=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3436=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3372=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3370=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13329=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3324=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13319=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3314=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13309=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3304=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3296=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13291=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3284=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3282=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3280=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3224=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3222=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13157=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13155=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3092=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3090=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3046=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13003=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2994=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12989=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2984=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12979=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2966=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2960=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12943=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12921=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2916=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2912=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2908=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2902=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12897=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2892=null;
/// <summary>
/// z12867 follows the same rule as the rest of the run: it is null until something assigns it, so
/// any code that reads it has to handle the null case first.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12867=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2860=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2856=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2852=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2848=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2834=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12819=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12813=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12811=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12809=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2756=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12653=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12647=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12645=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12643=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2604=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12597=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2592=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12587=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2582=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2576=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2574=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2572=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12533=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2528=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12523=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2518=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2510=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12509=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12489=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2484=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12479=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12473=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12469=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12463=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12455=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12453=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12451=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2412=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12407=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2402=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12397=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2392=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2386=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2384=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2382=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12343=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2338=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12333=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2328=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12323=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2318=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2312=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12307=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2302=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12295=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12293=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12291=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2252=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2248=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2244=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2222=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2218=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2198=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2186=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12175=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12173=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2170=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2166=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2164=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2144=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2142=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12111=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12109=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12053=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12041=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2030=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2026=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2022=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12013=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12003=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11917=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11909=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11907=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11845=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1840=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11835=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1830=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11825=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1820=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11815=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11789=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11781=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11773=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11759=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1754=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11749=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1744=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11733=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1728=null;
/// <summary>
/// z11723 is one slot in a long run of identically typed Compound fields. Because each is public, a
/// misspelled name in a caller is a compile error rather than a silent miss, which keeps renames
/// here visible to every caller.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11723=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1718=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11713=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11705=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11703=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11701=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11571=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1566=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11547=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1542=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1538=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11525=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1500=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11495=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11477=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1470=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1464=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1460=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1448=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1446=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11443=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11427=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1402=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1396=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11389=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1380=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11365=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1356=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1334=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11325=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11315=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1296=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1292=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1264=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11257=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1254=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1246=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1244=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1242=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1188=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11183=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11175=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1170=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1164=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11159=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1152=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1150=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1148=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11087=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11085=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1074=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1072=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11061=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11059=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1048=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1046=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11035=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11033=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1022=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1020=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11009=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11007=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m996=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m994=null;
/// <summary>
/// z1979 and z1977 have shorter numeric suffixes than the fields above them but the same type,
/// visibility and null start, so they need the same null handling.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1979=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1977=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1961=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m900=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1887=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1867=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m854=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1841=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m828=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1775=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1759=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m746=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1733=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m720=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1707=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m702=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1697=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m692=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m686=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1669=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1667=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1651=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m646=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1641=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m634=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m622=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1617=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m612=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1605=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1603=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1591=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m540=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1533=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1491=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1471=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1461=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1451=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m444=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m418=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1413=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m404=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1399=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m394=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1389=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1377=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1375=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1363=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m348=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1325=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m312=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1299=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1285=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1283=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1253=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m218=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m202=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m200=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1185=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1163=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m158=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m146=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1127=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1125=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1121=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m104=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m102=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z161=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m56=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z149=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z147=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z143=null;
/// <summary>
/// m5630 and m5628 come after the long Compound run, and their initializers have a space before the
/// equals sign. They still start as null and are read the same way as the fields above.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m5630 =null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m5628 =null;
/// <summary>
/// This is the first atom initializer. Unlike the Compound fields, each atom is constructed with a
/// literal and exists before any reader can reach it, because static initializers finish before the
/// class's static fields are first used. The text adFldIsNullable is an ADO field attribute name;
/// the name of its enum is kept separately in the FieldAttributeEnum atom further down.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdFldIsNullable = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adFldIsNullable");
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m5588=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m5584=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m5580=null;
/// <summary>
/// This atom and eleven more, through AdArray, are built from bare ADO data type names with no enum
/// prefix and no leading dot. Each field name raises the first letter while the literal keeps the
/// lowercase ad prefix. For example, the field AdUserDefined and its text adUserDefined differ
/// under an ordinal, case-sensitive comparison.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdUserDefined = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adUserDefined");
/// <summary>
/// AdUnsignedSmallInt and the AdUnsignedBigInt atom after it differ only in the middle word. Any
/// lookup that matches on a prefix such as adUnsigned would match both of them.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdUnsignedSmallInt = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adUnsignedSmallInt");
/// <summary>
/// A rule that uses this atom matches or emits the literal's text, not the field name.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdUnsignedBigInt = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adUnsignedBigInt");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdPropVariant = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adPropVariant");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdIUnknown = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adIUnknown");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdFileTime = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adFileTime");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdError = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adError");
/// <summary>
/// AdEmpty is built from the six-character text adEmpty, so it has nothing to do with the Empty
/// atom at the end of the class; the two are separate objects with different text.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdEmpty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adEmpty");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdDispatch = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adDispatch");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdDBTime = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adDBTime");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdChapter = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adChapter");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdArray = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adArray");
/// <summary>
/// m5536 and m5514 are Compound slots placed among the atoms. Since each only sets null, its
/// position among the atom initializers has no effect on any atom's value.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m5536=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m5514=null;
/// <summary>
/// The five adOpen atoms carry no leading dot. Building a qualified name from them therefore needs
/// an explicit separator, for example "CursorTypeEnum" + "." + "adOpenStatic" gives
/// CursorTypeEnum.adOpenStatic, unlike the dotted member atoms further down.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdOpenUnspecified = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adOpenUnspecified");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdOpenStatic = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adOpenStatic");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdOpenKeyset = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adOpenKeyset");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdOpenForwardOnly = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adOpenForwardOnly");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdOpenDynamic = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adOpenDynamic");
/// <summary>
/// Holds only the enum name. None of the five cursor type atoms above contains it, so this group
/// never stores a fully qualified member name.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorTypeEnum = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CursorTypeEnum");
/// <summary>
/// The leading dot marks member-access text, and NextRecordset is spelled here with a lowercase s.
/// The undotted NextRecordSet atom further down has a capital S, so the two spellings remain
/// distinct under an ordinal comparison even after the dot is removed.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NextRecordsetMember = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".NextRecordset");
/// <summary>
/// ".Save" is the Save atom's four-letter text with a dot in front. Both atoms exist, so code can
/// pick either the member-access form or the bare name without building a new string.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SaveMember = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".Save");
/// <summary>
/// This path is the Ador atom's text followed by ".PersistFormatEnum.adPersistXML". The
/// AdodbPersistXml atom spells the same tail after ADODB, so the two atoms differ only in their
/// first segment.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdorPersistXml = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADOR.PersistFormatEnum.adPersistXML");
/// <summary>
/// The dotted ".State" is six characters, the State atom's text plus a leading dot. Comparisons
/// against one form do not match the other.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StateMember = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".State");
/// <summary>
/// m4618 and m4602 are null-initialized like every other Compound slot, whatever atoms stand next
/// to them.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4618=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4602=null;
/// <summary>
/// The text begins with a lowercase g, unlike the PascalCase member names around it. GetSource and
/// getSource therefore differ under an ordinal comparison.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetSource = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("getSource");
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4552=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4502=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4470=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4466=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4458=null;
/// <summary>
/// Ador is four uppercase letters. It forms the first segment of the AdorPersistXml path, while the
/// Adodb atom near the end forms the first segment of the ADODB paths.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Ador = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADOR");
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4446=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4430=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4392=null;
/// <summary>
/// The three bookmark atoms keep their own leading dot, so they join an enum name with no added
/// separator: "BookmarkEnum" + ".adBookmarkLast" reads BookmarkEnum.adBookmarkLast.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdBookmarkLast = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adBookmarkLast");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdBookmarkFirst = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adBookmarkFirst");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdBookmarkCurrent = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adBookmarkCurrent");
/// <summary>
/// BookmarkEnum has no dot of its own. That is why the member atoms above carry one: a plain join
/// of this text and a member text gives a single dot between them.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BookmarkEnum = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BookmarkEnum");
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4338=null;
/// <summary>
/// The four edit mode atoms have a leading dot but, unlike the ADO names elsewhere, no ad prefix:
/// the text is .EditDelete, not .adEditDelete.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EditDelete = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".EditDelete");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EditAdd = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".EditAdd");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EditInProgress = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".EditInProgress");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EditNone = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".EditNone");
/// <summary>
/// Joined with one of the atoms above, this name gives the qualified text directly: "EditModeEnum"
/// + ".EditNone" reads EditModeEnum.EditNone.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EditModeEnum = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EditModeEnum");
/// <summary>
/// The System.Data.DataRowState atoms are full paths to members of the .NET DataRowState enum.
/// Unlike the ADO groups, they already include their type name and need no joining.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataRowStateDetached = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DataRowState.Detached");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataRowStateModified = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DataRowState.Modified");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataRowStateDeleted = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DataRowState.Deleted");
/// <summary>
/// AdRecConcurrencyViolation and AdRecCantRelease sit among the DataRowState paths but are bare ADO
/// names with no dot and no namespace. A check for the System.Data prefix therefore excludes just
/// these two in this run.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdRecConcurrencyViolation = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adRecConcurrencyViolation");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdRecCantRelease = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adRecCantRelease");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataRowStateUnchanged = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DataRowState.Unchanged");
/// <summary>
/// This text is the common prefix of every DataRowState member atom here. For example,
/// "System.Data.DataRowState" + ".Modified" equals the text of DataRowStateModified.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataRowState = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DataRowState");
/// <summary>
/// ".EOF" is the EOF atom's text with a leading dot. The dotted and undotted forms are separate
/// objects, so replacing one field does not affect the other.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EofMember = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".EOF");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveLastMember = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".MoveLast");
/// <summary>
/// ".Add" is the Add atom's text with a dot in front. "FieldsMetadata" followed by this text gives
/// FieldsMetadata.Add, which is exactly the text of FieldsMetadataAdd.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddMember = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".Add");
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3918=null;
/// <summary>
/// BofMember and MoveFirstMember pair with EofMember and MoveLastMember above. Each has an undotted
/// twin among the recordset member atoms further down.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BofMember = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".BOF");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveFirstMember = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".MoveFirst");
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3816=null;
/// <summary>
/// These atoms, from UserName down to BOFAction, are plain property and type names with no dots.
/// Password is only the eight-letter property name and holds no credential value.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UserName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UserName");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordSource = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordSource");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Password = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Password");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FactoryName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FactoryName");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Orientation = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Orientation");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom QueryType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("QueryType");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom QueryTimeout = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("QueryTimeout");
/// <summary>
/// Each action enum name is its property name plus Enum: "EOFAction" + "Enum" gives EOFActionEnum,
/// and "BOFAction" + "Enum" gives BOFActionEnum.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EOFActionEnum = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EOFActionEnum");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EOFAction = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EOFAction");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BOFActionEnum = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BOFActionEnum");
/// <summary>
/// MSAdodcLib and ADODataControlHelper are single segments with no dots, so code that needs a
/// qualified path has to join them with other text.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MSAdodcLib = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSAdodcLib");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BOFAction = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BOFAction");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ADODataControlHelper = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADODataControlHelper");
/// <summary>
/// The three position atoms carry a leading dot. Their enum name is the PositionEnum atom near the
/// end of the class, so "PositionEnum" + ".adPosEOF" reads PositionEnum.adPosEOF.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdPosUnknown = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adPosUnknown");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdPosEOF = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adPosEOF");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdPosBOF = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adPosBOF");
/// <summary>
/// Fifteen event reason atoms, from .adRsnMoveLast to .adRsnAddNew, each start with a dot. Several
/// share a prefix: .adRsnMove is the start of .adRsnMoveLast, .adRsnMoveNext and three others, so
/// prefix matching on .adRsnMove would select five atoms.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdRsnMoveLast = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnMoveLast");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdRsnMovePrevious = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnMovePrevious");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdRsnMoveNext = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnMoveNext");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdRsnMoveFirst = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnMoveFirst");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdRsnFirstChange = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnFirstChange");
/// <summary>
/// .adRsnMove is shorter than the four .adRsnMove names around it. Only an exact comparison
/// separates it from them.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdRsnMove = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnMove");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdRsnClose = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnClose");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdRsnResynch = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnResynch");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdRsnRequery = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnRequery");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdRsnUndoDelete = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnUndoDelete");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdRsnUndoAddNew = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnUndoAddNew");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdRsnUndoUpdate = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnUndoUpdate");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdRsnUpdate = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnUpdate");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdRsnDelete = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnDelete");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdRsnAddNew = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnAddNew");
/// <summary>
/// Joined directly with any of the fifteen atoms above, this name forms the qualified text, for
/// example EventReasonEnum.adRsnClose.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EventReasonEnum = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EventReasonEnum");
/// <summary>
/// The five status atoms have a leading dot and pair with EventStatusEnum. For example,
/// "EventStatusEnum" + ".adStatusOK" reads EventStatusEnum.adStatusOK.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdStatusUnwantedEvent = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adStatusUnwantedEvent");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdStatusCancel = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adStatusCancel");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdStatusCantDeny = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adStatusCantDeny");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdStatusErrorsOccurred = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adStatusErrorsOccurred");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdStatusOK = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adStatusOK");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EventStatusEnum = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EventStatusEnum");
/// <summary>
/// The eight connect mode atoms, like the cursor type atoms, have no leading dot. The separate Mode
/// atom further down is the five-letter property name only.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdModeWrite = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adModeWrite");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdModeUnknown = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adModeUnknown");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdModeShareExclusive = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adModeShareExclusive");
/// <summary>
/// adModeShareDenyWrite, adModeShareDenyRead and adModeShareDenyNone share the prefix
/// adModeShareDeny, and adModeShareExclusive shares adModeShare. Only exact matching tells these
/// four apart.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdModeShareDenyWrite = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adModeShareDenyWrite");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdModeShareDenyRead = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adModeShareDenyRead");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdModeShareDenyNone = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adModeShareDenyNone");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdModeRecursive = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adModeRecursive");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdModeRead = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adModeRead");
/// <summary>
/// The three affect atoms carry their own dot and pair with AffectEnum, so "AffectEnum" +
/// ".adAffectAll" reads AffectEnum.adAffectAll.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdAffectAll = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adAffectAll");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdAffectGroup = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adAffectGroup");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdAffectCurrent = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adAffectCurrent");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AffectEnum = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AffectEnum");
/// <summary>
/// The three cursor location atoms are dotted. Their enum name is the CursorLocationEnum atom much
/// further down, next to the CursorLocation property name.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdUseNone = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adUseNone");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdUseServer = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adUseServer");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdUseClient = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adUseClient");
/// <summary>
/// The five lock atoms are dotted and, like the edit mode atoms, have no ad prefix. They pair with
/// the LockTypeEnum atom further down, for example LockTypeEnum.LockOptimistic.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LockUnspecified = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".LockUnspecified");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LockBatchOptimistic = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".LockBatchOptimistic");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LockOptimistic = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".LockOptimistic");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LockPessimistic = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".LockPessimistic");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LockReadOnly = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".LockReadOnly");
/// <summary>
/// WriteLine and adWriteLine differ by the two-letter prefix and the case of the first letter. An
/// ordinal comparison treats them as unrelated texts.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WriteLine = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("WriteLine");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdWriteLine = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adWriteLine");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Write = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Write");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Type = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Type");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SkipLine = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SkipLine");
/// <summary>
/// BaseStream.Length is a two-segment member path, not a single name. Code that splits atom text on
/// dots would see BaseStream and Length as separate parts.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BaseStreamLength = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BaseStream.Length");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetEOS = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetEOS");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SaveToFile = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SaveToFile");
/// <summary>
/// TempBuf is a plain identifier text with no dot, as is the TempCommand atom further down.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TempBuf = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TempBuf");
/// <summary>
/// m3020 and m2998 are Compound slots among the stream atoms and start as null like all the others.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3020=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2998=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReadLine = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReadLine");
/// <summary>
/// The L suffix makes this a 64-bit long value passed to IntegerAtom; the class does not say what
/// the value is used for.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom MinusTwo = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(-2L);
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReadToEnd = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReadToEnd");
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2926=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Read = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Read");
/// <summary>
/// BaseStream.Position has the same two-segment form as BaseStreamLength and shares the BaseStream.
/// prefix with it.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BaseStreamPosition = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BaseStream.Position");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NewLine = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NewLine");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LoadFromFile = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LoadFromFile");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Flush = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Flush");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EOS = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EOS");
/// <summary>
/// Four pairs of atoms follow, each with a System.Text.Encoding property path and a short name:
/// UTF7 with UTF-7, ASCII with ASCII, UTF8 with UTF-8, and Unicode with Unicode. In the UTF pairs
/// the property path has no hyphen while the short name does.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EncodingUtf7 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Text.Encoding.UTF7");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Utf7Name = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UTF-7");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EncodingAscii = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Text.Encoding.ASCII");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AsciiName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ASCII");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EncodingUtf8 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Text.Encoding.UTF8");
/// <summary>
/// UTF-8 has a hyphen and UTF8 at the end of EncodingUtf8 does not, so the two texts do not match
/// under an exact comparison.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Utf8Name = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UTF-8");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EncodingUnicode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Text.Encoding.Unicode");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnicodeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Unicode");
/// <summary>
/// Encoding on its own is the last segment of each System.Text.Encoding path above but does not
/// contain the System.Text prefix.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Encoding = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Encoding");
/// <summary>
/// This is a fully qualified System.IO type path, unlike the bare stream member names above it.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StreamWriter = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.StreamWriter");
/// <summary>
/// DeriveParameters, ParametersHelper, Parameters and Item are single-segment names.
/// ParametersHelper starts with the text of Parameters, so prefix matching on Parameters would
/// match both.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DeriveParameters = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DeriveParameters");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParametersHelper = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ParametersHelper");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Parameters = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Parameters");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Item = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Item");
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2658=null;
/// <summary>
/// The System.Data.Common.DbParameter atom below is a prefix of this text. A starts-with test for
/// DbParameter would therefore also match DbParameterCollection.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbParameterCollection = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.Common.DbParameterCollection");
/// <summary>
/// adParamUnknown is a bare ADO name, not a System.Data path, even though it sits next to the
/// ParameterDirection paths.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdParamUnknown = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adParamUnknown");
/// <summary>
/// These four paths cover every member of System.Data.ParameterDirection, and each is the
/// ParameterDirection atom's text plus a dot and a member name, for example
/// System.Data.ParameterDirection.InputOutput.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParameterDirectionReturnValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ParameterDirection.ReturnValue");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParameterDirectionOutput = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ParameterDirection.Output");
/// <summary>
/// InputOutput starts with Input, so the text of ParameterDirectionInput is a prefix of this one;
/// only an exact comparison separates them.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParameterDirectionInputOutput = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ParameterDirection.InputOutput");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParameterDirectionInput = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ParameterDirection.Input");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParameterDirection = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ParameterDirection");
/// <summary>
/// Value, DbType, Size, Scale, ParameterName and Direction are bare property names with no
/// namespace.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Value = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Value");
/// <summary>
/// DbType here is the bare name, while SystemDataDbType further down is built from
/// System.Data.DbType. The two atoms share only their last segment.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DbType");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Size = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Size");
/// <summary>
/// System.Data.IDbDataParameter is a fully qualified interface path, unlike the short property
/// names around it.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IDbDataParameter = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.IDbDataParameter");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Scale = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Scale");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParameterName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ParameterName");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Direction = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Direction");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CreateParameter = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateParameter");
/// <summary>
/// System.Data.Common.DbParameter is a prefix of the DbParameterCollection atom's text, so matching
/// must compare the whole text to tell the two apart.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbParameter = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.Common.DbParameter");
/// <summary>
/// m2460 is null-initialized like every other Compound slot.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2460=null;
/// <summary>
/// Five System.Data.ConnectionState member paths follow, each equal to the ConnectionState atom's
/// text plus a dot and a member name, for example System.Data.ConnectionState.Open.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnectionStateOpen = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ConnectionState.Open");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnectionStateFetching = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ConnectionState.Fetching");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnectionStateExecuting = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ConnectionState.Executing");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnectionStateConnecting = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ConnectionState.Connecting");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnectionStateClosed = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ConnectionState.Closed");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnectionState = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ConnectionState");
/// <summary>
/// Six System.Data.IsolationLevel member paths, each the SystemDataIsolationLevel text plus a dot
/// and a member name. ReadUncommitted and ReadCommitted differ only by the Un in the middle.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsolationLevelUnspecified = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.IsolationLevel.Unspecified");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsolationLevelSerializable = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.IsolationLevel.Serializable");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsolationLevelRepeatableRead = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.IsolationLevel.RepeatableRead");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsolationLevelReadUncommitted = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.IsolationLevel.ReadUncommitted");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsolationLevelReadCommitted = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.IsolationLevel.ReadCommitted");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsolationLevelChaos = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.IsolationLevel.Chaos");
/// <summary>
/// The three adXact atoms are bare ADO names with no dot, placed between the IsolationLevel paths
/// and the enum path.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdXactIsolated = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adXactIsolated");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdXactCursorStability = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adXactCursorStability");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdXactBrowse = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adXactBrowse");
/// <summary>
/// This is the full enum path. The IsolationLevel atom further down is built from the last segment
/// alone, so the two atoms do not compare equal.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemDataIsolationLevel = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.IsolationLevel");
/// <summary>
/// Refresh, RemoveAt, Count and Add are bare collection member names. Add is the undotted twin of
/// AddMember.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Refresh = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Refresh");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RemoveAt = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RemoveAt");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Count = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Count");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Add = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Add");
/// <summary>
/// FieldsMetadata is plural. The FieldMetadata paths further down are singular, so they do not
/// start with this text.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldsMetadata = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldsMetadata");
/// <summary>
/// FieldsMetadata.Add is the FieldsMetadata text followed by the AddMember text. Code that compares
/// against this atom matches the joined form without building it.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldsMetadataAdd = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldsMetadata.Add");
/// <summary>
/// FieldAttributeEnum is the enum name for the AdFldIsNullable atom near the top. It has no dot, so
/// a qualified form needs one added, as in FieldAttributeEnum.adFldIsNullable.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldAttributeEnum = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldAttributeEnum");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Append = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Append");
/// <summary>
/// DataTypeEnum is the enum name for the twelve bare data type atoms near the top, which carry no
/// dot. Joining needs a separator, for example DataTypeEnum.adArray.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataTypeEnum = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataTypeEnum");
/// <summary>
/// FieldsHelper (plural) and the FieldHelper atom further down (singular) differ by one letter, so
/// they are distinct texts.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldsHelper = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldsHelper");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnderlyingValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UnderlyingValue");
/// <summary>
/// The field is named GetTypeName, but its text is GetType without the Name suffix. This is another
/// place where field name and literal differ.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetType");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DBUtils = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DBUtils");
/// <summary>
/// The three FieldMetadata paths share the FieldMetadata. prefix: DataType, ColumnName and
/// MaxLength each follow it. Matching on the prefix alone would select all three.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldMetadataDataType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldMetadata.DataType");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetDBType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetDBType");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Precision = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Precision");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OriginalValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OriginalValue");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NumericScale = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NumericScale");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldMetadataColumnName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldMetadata.ColumnName");
/// <summary>
/// GetChunk here and AppendChunk further down are both plain method names ending in Chunk.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetChunk = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetChunk");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldMetadataMaxLength = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldMetadata.MaxLength");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataFormat = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataFormat");
/// <summary>
/// m1992 and m1998 are written in rising suffix order here, and that order has no effect on their
/// values. Both start as null.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1992=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1998=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AppendChunk = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AppendChunk");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActualSize = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActualSize");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldHelper = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldHelper");
/// <summary>
/// m1922 is a Compound slot among the field helper atoms and starts as null.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1922=null;
/// <summary>
/// Nineteen System.Data.DbType member paths run down to DbTypeObject. Each is the SystemDataDbType
/// text plus a dot and a member name, for example "System.Data.DbType" + ".Int32" gives the text of
/// DbTypeInt32.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeByte = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Byte");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeUInt16 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.UInt16");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeUInt32 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.UInt32");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeUInt64 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.UInt64");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeSByte = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.SByte");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeInt16 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Int16");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeSingle = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Single");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeGuid = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Guid");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeInt32 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Int32");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeDouble = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Double");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeTime = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Time");
/// <summary>
/// System.Data.DbType.Date is a prefix of System.Data.DbType.DateTime, so only an exact comparison
/// separates DbTypeDate from DbTypeDateTime.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeDate = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Date");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeDateTime = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.DateTime");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeCurrency = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Currency");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeString = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.String");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeBoolean = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Boolean");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeBinary = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Binary");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeDecimal = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Decimal");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeObject = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Object");
/// <summary>
/// This full enum path is the common prefix of the nineteen DbType member atoms above, and it
/// differs from the bare DbType atom.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemDataDbType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType");
/// <summary>
/// The connection, command and transaction atoms from here to DbConnection are mostly bare member
/// names; DbCommand and DbConnection are System.Data.Common paths.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Version = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Version");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Rollback = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Rollback");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Provider = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Provider");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OpenSchema = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OpenSchema");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Mode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Mode");
/// <summary>
/// IsolationLevel is the bare name, while SystemDataIsolationLevel holds the full System.Data path;
/// they share only the last segment.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsolationLevel = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IsolationLevel");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExecuteNonQuery = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ExecuteNonQuery");
/// <summary>
/// System.Data.Common.DbCommand shares the System.Data.Common. prefix with DbConnection,
/// DbParameter and DbParameterCollection.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbCommand = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.Common.DbCommand");
/// <summary>
/// ResetCommandTimeOut is a bare name, while the SetCommandTimeOut and GetCommandTimeOut atoms
/// below are full dotted paths. Their forms differ even though the names look alike.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ResetCommandTimeOut = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ResetCommandTimeOut");
/// <summary>
/// DbConnectionHelper is a single segment. It also appears as the next-to-last segment of the
/// SetCommandTimeOut and GetCommandTimeOut paths.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbConnectionHelper = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DbConnectionHelper");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CreateCommand = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateCommand");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommandText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommandText");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommandTypeEnum = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommandTypeEnum");
/// <summary>
/// CommandType is the bare name, and SystemDataCommandType further down is System.Data.CommandType.
/// CommandTypeEnum is a third, separate text.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommandType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommandType");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetCommandTransaction = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetCommandTransaction");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TempCommand = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TempCommand");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Errors = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Errors");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ChangeDatabase = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ChangeDatabase");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Database = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Database");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnectionTimeout = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ConnectionTimeout");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Commit = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Commit");
/// <summary>
/// The field name is short, but its text is a full path: "UpgradeHelpers.DB." +
/// "DbConnectionHelper" + ".SetCommandTimeOut". It is not ResetCommandTimeOut with a prefix, since
/// that name differs in its first letters.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetCommandTimeOut = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.DbConnectionHelper.SetCommandTimeOut");
/// <summary>
/// GetCommandTimeOut has the same prefix as SetCommandTimeOut and differs only in its first letter
/// after the last dot.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetCommandTimeOut = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.DbConnectionHelper.GetCommandTimeOut");
/// <summary>
/// DeEnlist ends with the text of the Enlist atom, so a suffix check for Enlist would match both.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DeEnlist = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DeEnlist");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BeginTransaction = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BeginTransaction");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Enlist = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Enlist");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TransactionManager = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TransactionManager");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Attributes = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Attributes");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CreateConnection = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateConnection");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetFactory = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetFactory");
/// <summary>
/// AdoFactoryManager, GetFactory and CreateConnection are separate bare names. Any qualified call
/// text is not stored here and has to be built by joining them.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdoFactoryManager = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AdoFactoryManager");
/// <summary>
/// The field is named SpecialConstructor in PascalCase, but its text is all uppercase with no
/// separator, so the two do not compare equal ordinally.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SpecialConstructor = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SPECIALCONSTRUCTOR");
/// <summary>
/// System.Data.Common.DbConnection is a full path and differs from the bare DbConnectionHelper
/// text.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbConnection = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.Common.DbConnection");
/// <summary>
/// The three adCmd atoms are bare ADO names, interleaved with the System.Data.CommandType paths.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdCmdUnknown = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adCmdUnknown");
/// <summary>
/// These three paths cover every member of System.Data.CommandType. Each is the
/// SystemDataCommandType text plus a dot and a member name.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommandTypeText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.CommandType.Text");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommandTypeTableDirect = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.CommandType.TableDirect");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommandTypeStoredProcedure = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.CommandType.StoredProcedure");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdCmdFile = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adCmdFile");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdCmdUnspecified = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adCmdUnspecified");
/// <summary>
/// System.Data.CommandType is the prefix shared by the three CommandType member paths above it.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemDataCommandType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.CommandType");
/// <summary>
/// Nine pairs of event atoms follow, each a stem plus EventHandler and the same stem plus
/// EventArgs. For example, MoveComplete gives MoveCompleteEventHandler and MoveCompleteEventArgs.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveCompleteEventHandler = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveCompleteEventHandler");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveCompleteEventArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveCompleteEventArgs");
/// <summary>
/// MoveEventHandler and MoveEventArgs use the stem Move. MoveCompleteEventHandler does not start
/// with MoveEvent, so the two pairs do not overlap by prefix.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveEventHandler = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveEventHandler");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveEventArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveEventArgs");
/// <summary>
/// These stems spell RecordSet with a capital S, while the Recordset atom and ADORecordSetHelper
/// use other casings. Comparisons across them are case-sensitive under ordinal matching.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordSetChangeCompleteEventHandler = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordSetChangeCompleteEventHandler");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordSetChangeCompleteEventArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordSetChangeCompleteEventArgs");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordSetChangeEventHandler = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordSetChangeEventHandler");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordSetChangeEventArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordSetChangeEventArgs");
/// <summary>
/// RecordChange and RecordSetChange are distinct stems. RecordChangeEventHandler is not a prefix of
/// RecordSetChangeEventHandler, because the texts differ after Record.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordChangeCompleteEventHandler = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordChangeCompleteEventHandler");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordChangeCompleteEventArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordChangeCompleteEventArgs");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordChangeEventHandler = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordChangeEventHandler");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordChangeEventArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordChangeEventArgs");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldChangeCompleteEventHandler = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldChangeCompleteEventHandler");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldChangeCompleteEventArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldChangeCompleteEventArgs");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldChangeEventHandler = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldChangeEventHandler");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldChangeEventArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldChangeEventArgs");
/// <summary>
/// EndOfRecordset uses a lowercase s, unlike the RecordSet stems above, and it completes the ninth
/// handler and args pair.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EndOfRecordsetEventHandler = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EndOfRecordsetEventHandler");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EndOfRecordsetEventArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EndOfRecordsetEventArgs");
/// <summary>
/// StringParameterType is a single name with no dots.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StringParameterType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("StringParameterType");
/// <summary>
/// The recordset member names from Open to AbsolutePage are bare, with no dot. Several have dotted
/// twins near the top, such as State and Save.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Open = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Open");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Requery = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Requery");
/// <summary>
/// NextRecordSet has a capital S and no dot. The NextRecordsetMember text near the top has a
/// lowercase s and a dot, so the two differ in two ways.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NextRecordSet = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NextRecordSet");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Update = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Update");
/// <summary>
/// UpdateBatch starts with the text of Update, and CancelBatch with Cancel, so prefix matching
/// cannot tell a name from its Batch form.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UpdateBatch = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpdateBatch");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CancelUpdate = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CancelUpdate");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CancelBatch = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CancelBatch");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddNew = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddNew");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveNext = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveNext");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MovePrevious = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MovePrevious");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveLast = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveLast");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveFirst = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveFirst");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Supports = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Supports");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StayInSync = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("StayInSync");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Status = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Status");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Seek = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Seek");
/// <summary>
/// Save is the bare form. SaveMember near the top holds the dotted .Save, and SaveToFile starts
/// with Save, so only exact matching picks this atom alone.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Save = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Save");
/// <summary>
/// This is the Adodb atom's text followed by .PersistFormatEnum.adPersistXML. It differs from
/// AdorPersistXml only in its first segment.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdodbPersistXml = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADODB.PersistFormatEnum.adPersistXML");
/// <summary>
/// IXMLDOMDocument ends with the text of DOMDocument, so a suffix test for DOMDocument would match
/// both atoms.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DOMDocument = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DOMDocument");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IXMLDOMDocument = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IXMLDOMDocument");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Sort = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Sort");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Properties = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Properties");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom State = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("State");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Source = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Source");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordCount = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordCount");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MaxRecords = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MaxRecords");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MarshalOptions = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MarshalOptions");
/// <summary>
/// LockTypeEnum is the enum name for the five dotted lock atoms, and LockType is the bare property
/// name. Joining gives LockTypeEnum.LockReadOnly and the like.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LockTypeEnum = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LockTypeEnum");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LockType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LockType");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetString = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetString");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetRows = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetRows");
/// <summary>
/// The text is the Adodb atom's text plus .GetRowsOptionEnum, a two-segment path, unlike the bare
/// GetRows name above it.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetRowsOptionEnum = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADODB.GetRowsOptionEnum");
/// <summary>
/// The L suffix makes this a 64-bit long value. MinusOne, MinusTwo and Zero are the only
/// IntegerAtom fields in the class.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom MinusOne = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(-1L);
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Find = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Find");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PageSize = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PageSize");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PageCount = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PageCount");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Index = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Index");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Filter = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Filter");
/// <summary>
/// Zero is built from the long literal 0L and is the only non-negative IntegerAtom here.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Zero = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0L);
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Fields = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Fields");
/// <summary>
/// EOF is the bare twin of the dotted EofMember near the top, and BOF further down is the bare twin
/// of BofMember.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EOF = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EOF");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EditMode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EditMode");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataMember = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataMember");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataSource = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataSource");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CursorType");
/// <summary>
/// CursorLocationEnum pairs with the three dotted cursor location atoms, for example
/// CursorLocationEnum.adUseClient.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorLocationEnum = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CursorLocationEnum");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorLocation = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CursorLocation");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Resync = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Resync");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Delete = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Delete");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Close = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Close");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CompareBookmarks = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CompareBookmarks");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CacheSize = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CacheSize");
/// <summary>
/// Recordset uses a lowercase s, matching EndOfRecordset but not the RecordSet event stems or
/// ADORecordSetHelper.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Recordset = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Recordset");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Clone = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Clone");
/// <summary>
/// The field is MatchCase, but its text is match-case! with a hyphen and a trailing exclamation
/// mark. This is one of the clearest cases where the field name cannot be turned into its text.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MatchCase = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("match-case!");
/// <summary>
/// System.Data.DataRow is a prefix of System.Data.DataRowState and of every DataRowState member
/// path. A starts-with test for DataRow would match all of them.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataRow = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DataRow");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Bookmark = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Bookmark");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BOF = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BOF");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnectionString = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ConnectionString");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveConnection = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActiveConnection");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Move = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Move");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Cancel = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Cancel");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveCommand = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActiveCommand");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AbsolutePosition = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AbsolutePosition");
/// <summary>
/// PositionEnum is the enum name for the three dotted position atoms, so a direct join gives
/// PositionEnum.adPosUnknown.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PositionEnum = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PositionEnum");
/// <summary>
/// ADODB is the first segment of both the GetRowsOptionEnum and AdodbPersistXml paths.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Adodb = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADODB");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AbsolutePage = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AbsolutePage");
/// <summary>
/// ADORecordSetHelper spells RecordSet with a capital S, as the event stems do, not as the
/// Recordset atom does.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ADORecordSetHelper = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADORecordSetHelper");
/// <summary>
/// adFlatBevel and ad3DBevel are bare names with no dot. Ad3DBevel is the only field name here that
/// has a digit right after the Ad prefix.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdFlatBevel = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adFlatBevel");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Ad3DBevel = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ad3DBevel");
/// <summary>
/// TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC are all uppercase, and nomap is all lowercase. Each
/// field name uses PascalCase instead, so none of these texts equals its field name.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMaps = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
/// <summary>
/// The text starts with an underscore and has one more between the VbControlExtender and Intrinsic
/// segments, while the field name has no underscores at all.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlExtenderIntrinsic = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Inheritance = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
/// <summary>
/// nomap is all lowercase while its field is NoMap, so an ordinal match on NoMap fails.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NoMap = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("nomap");
/// <summary>
/// ACTIVEXTOINTRINSIC has no separators or lowercase letters. Its field name ActiveXToIntrinsic
/// therefore differs from it in case at every word start.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsic= new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Empty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
}
#endregion
}
