/*
 * Holds shared string atoms for ADODB field member names, keywords and target type names, plus
 * seven static Compound slots, so rule code in this namespace can reference one shared instance
 * instead of building new atoms. AdodbFieldsFile reads two of them: EmptyString seeds the
 * indentation variable, and AdodbFieldValue is the key under which a statement-adding closure is
 * registered with the selective rules manager.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Bep_Dpnnpo_TfmSvmft_BEPDPNNPO_mtq
{
    using System;
    
    
    /// <summary>
    /// Serializable marks only the type, and static fields are never part of a serialized instance,
    /// so these atoms are not saved or restored with an object of this class.
    /// </summary>
    [Serializable()]
    public class AdodbFieldNames
    {
        
        /// <summary>
        /// AdodbFieldsFile.initialize passes this as the first element of its registration list, so
        /// it is the key paired with the AddStatementsClosure there.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdodbFieldValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADODB.Field.Value");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldsMetadataName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldsMetadata");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PropertyKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("property");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdodbFieldType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADODB.Field");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdodbFieldStub = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADODB_Field");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UpgradeStubsAdodbField = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeStubs.ADODB_Field");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ValueName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Value");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetValueName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("setValue");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataColumnType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DataColumn");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InstanceKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("instance");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetValueName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("getValue");
        
        /// <summary>
        /// AdodbFieldsFile.PrepareFlowables binds DeffIdentation to this atom. These fields are
        /// static and not readonly, so assigning a new atom here changes what every later reader
        /// sees, not only that file.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyString = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
        
        /// <summary>
        /// None of the seven Compound slots has an initializer in this class, so each stays null
        /// until other code assigns it, and a read before that yields null.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlotOne;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlotTwo;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlotThree;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlotFour;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlotFive;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlotSix;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlotSeven;
    }
}
