/*
 * Carries one job design mark record as a flat set of mutable properties with no behavior of its
 * own. Most attributes come as a pair: a Guid that references a lookup entry and a string holding
 * its display name. The class never keeps a pair in sync, so a caller that changes one must update
 * the other. Every Guid field starts from the shared default value string and every string field
 * starts empty rather than null.
 */
using System;

namespace DravoVia.Database
{

    /// <summary>
    /// Represents the JobDesignMark record
    /// </summary>
    public class SWJobDesignMark
    {
        public Guid Jdm28DayStrength 
        { 
            get => _Jdm28DayStrength; 
            set => _Jdm28DayStrength = value; 
        }
        /// <summary>
        /// The Guid(string) constructor parses the shared default string each time an instance is
        /// created, so if that constant is not a well-formed GUID every construction of this class
        /// throws a FormatException.
        /// </summary>
        private Guid _Jdm28DayStrength = new(_0dravoVia.BasicDatabaseInformationStrings.defaultGuidValue);

        public string Jdm28DayName
        {
            get => _Jdm28DayName;
            set => _Jdm28DayName = value;
        }
        /// <summary>
        /// Starting names at string.Empty lets callers concatenate or compare them without null
        /// checks, though the setter still accepts and stores null.
        /// </summary>
        private string _Jdm28DayName = string.Empty;

        public Guid JdmAirEntrainment
        {
            get => _JdmAirEntrainment;
            set => _JdmAirEntrainment = value;
        }
        /// <summary>
        /// Same default-parsing rule as the 28-day strength reference; every Guid field in this
        /// class repeats it, so changing the shared constant changes the starting value of all of
        /// them.
        /// </summary>
        private Guid _JdmAirEntrainment = new(_0dravoVia.BasicDatabaseInformationStrings.defaultGuidValue);

        public string JdmAirEntrainmentName
        {
            get => _JdmAirEntrainmentName;
            set => _JdmAirEntrainmentName = value;
        }
        private string _JdmAirEntrainmentName = string.Empty;

        public Guid JdmBlockingLocation
        {
            get => _JdmBlockingLocation;
            set => _JdmBlockingLocation = value;
        }
        private Guid _JdmBlockingLocation = new (_0dravoVia.BasicDatabaseInformationStrings.defaultGuidValue);

        public string JdmBlockingLocationName
        {
            get => _JdmBlockingLocationName;
            set => _JdmBlockingLocationName = value;
        }
        private string _JdmBlockingLocationName = string.Empty;

        /// <summary>
        /// This pairing mirrors MixCode and MixCodeGUID on SWConcrete, but nothing here links the
        /// two classes or copies values between them.
        /// </summary>
        public Guid JdmConcreteMixCode
        {
            get => _JdmConcreteMixCode;
            set => _JdmConcreteMixCode = value;
        }
        private Guid _JdmConcreteMixCode = new(_0dravoVia.BasicDatabaseInformationStrings.defaultGuidValue);

        public string JdmConcreteMixCodeName
        {
            get => _JdmConcreteMixCodeName;
            set => _JdmConcreteMixCodeName = value;
        }
        private string _JdmConcreteMixCodeName = string.Empty;

        /// <summary>
        /// Concrete strength is a separate pair from the 28-day strength at the top, so the two can
        /// hold different references.
        /// </summary>
        public Guid JdmConcreteStrength
        {
            get => _JdmConcreteStrength;
            set => _JdmConcreteStrength = value;
        }
        private Guid _JdmConcreteStrength = new(_0dravoVia.BasicDatabaseInformationStrings.defaultGuidValue);

        public string JdmConcreteStrengthName
        {
            get => _JdmConcreteStrengthName;
            set => _JdmConcreteStrengthName = value;
        }
        private string _JdmConcreteStrengthName = string.Empty;

        public Guid JdmConcreteType
        {
            get => _JdmConcreteType;
            set => _JdmConcreteType = value;
        }
        private Guid _JdmConcreteType = new(_0dravoVia.BasicDatabaseInformationStrings.defaultGuidValue);

        public string JdmConcreteTypeName
        {
            get => _JdmConcreteTypeName;
            set => _JdmConcreteTypeName = value;
        }
        private string _JdmConcreteTypeName = string.Empty;

        /// <summary>
        /// JdmDebondStrand has no Guid partner; it is free text, like the design mark, camber, mold
        /// and strand profile values that follow.
        /// </summary>
        public string JdmDebondStrand
        {
            get => _JdmDebondStrand;
            set => _JdmDebondStrand = value;
        }
        private string _JdmDebondStrand = string.Empty;

        public string JdmDesignMark
        {
            get => _JdmDesignMark;
            set => _JdmDesignMark = value;
        }
        private string _JdmDesignMark = string.Empty;

        /// <summary>
        /// The two end finishes are separate numbered pairs, each with its own Guid and name; there
        /// is no collection, so a third finish would need new properties.
        /// </summary>
        public Guid JdmEndFinish1
        {
            get => _JdmEndFinish1;
            set => _JdmEndFinish1 = value;
        }
        private Guid _JdmEndFinish1 = new(_0dravoVia.BasicDatabaseInformationStrings.defaultGuidValue);

        public string JdmEndFinish1Name
        {
            get => _JdmEndFinish1Name;
            set => _JdmEndFinish1Name = value;
        }
        private string _JdmEndFinish1Name = string.Empty;

        public Guid JdmEndFinish2
        {
            get => _JdmEndFinish2;
            set => _JdmEndFinish2 = value;
        }
        private Guid _JdmEndFinish2 = new(_0dravoVia.BasicDatabaseInformationStrings.defaultGuidValue);

        public string JdmEndFinish2Name
        {
            get => _JdmEndFinish2Name;
            set => _JdmEndFinish2Name = value;
        }
        private string _JdmEndFinish2Name = string.Empty;

        /// <summary>
        /// Camber values are stored as strings, so any numeric value or unit has to be parsed by
        /// the caller, and an empty string is the not-set state.
        /// </summary>
        public string JdmFinalCamber
        {
            get => _JdmFinalCamber;
            set => _JdmFinalCamber = value;
        }
        private string _JdmFinalCamber = string.Empty;

        public string JdmInitialCamber
        {
            get => _JdmInitialCamber;
            set => _JdmInitialCamber = value;
        }
        private string _JdmInitialCamber = string.Empty;

        public string JdmMold
        {
            get => _JdmMold;
            set => _JdmMold = value;
        }
        private string _JdmMold = string.Empty;

        /// <summary>
        /// The strand attributes split into reference pairs (description, pull, type) and
        /// plain-text profiles (end and mid), so only the first group has names that need
        /// refreshing when their Guid changes.
        /// </summary>
        public Guid JdmStrandDescription
        {
            get => _JdmStrandDescription;
            set => _JdmStrandDescription = value;
        }
        private Guid _JdmStrandDescription = new(_0dravoVia.BasicDatabaseInformationStrings.defaultGuidValue);

        public string JdmStrandDescriptionName
        {
            get => _JdmStrandDescriptionName;
            set => _JdmStrandDescriptionName = value;
        }
        private string _JdmStrandDescriptionName = string.Empty;

        public string JdmStrandEndProfile
        {
            get => _JdmStrandEndProfile;
            set => _JdmStrandEndProfile = value;
        }
        private string _JdmStrandEndProfile = string.Empty;

        public string JdmStrandMidProfile
        {
            get => _JdmStrandMidProfile;
            set => _JdmStrandMidProfile = value;
        }
        private string _JdmStrandMidProfile = string.Empty;

        public Guid JdmStrandPull
        {
            get => _JdmStrandPull;
            set => _JdmStrandPull = value;
        }
        private Guid _JdmStrandPull = new(_0dravoVia.BasicDatabaseInformationStrings.defaultGuidValue);

        public string JdmStrandPullName
        {
            get => _JdmStrandPullName;
            set => _JdmStrandPullName = value;
        }
        private string _JdmStrandPullName = string.Empty;

        public Guid JdmStrandType
        {
            get => _JdmStrandType;
            set => _JdmStrandType = value;
        }
        private Guid _JdmStrandType = new(_0dravoVia.BasicDatabaseInformationStrings.defaultGuidValue);

        public string JdmStrandTypeName
        {
            get => _JdmStrandTypeName;
            set => _JdmStrandTypeName = value;
        }
        private string _JdmStrandTypeName = string.Empty;

        /// <summary>
        /// The TIF finish follows the same Guid-plus-name pattern as the end finishes.
        /// </summary>
        public Guid JdmTIFFinish
        {
            get => _JdmTIFFinish;
            set => _JdmTIFFinish = value;
        }
        private Guid _JdmTIFFinish = new(_0dravoVia.BasicDatabaseInformationStrings.defaultGuidValue);

        public string JdmTIFFinishName
        {
            get => _JdmTIFFinishName;
            set => _JdmTIFFinishName = value;
        }
        private string _JdmTIFFinishName = string.Empty;

        /// <summary>
        /// The three user fields are uninterpreted strings; the class attaches no meaning to them
        /// and only ensures they start empty.
        /// </summary>
        public string JdmUserField1
        {
            get => _JdmUserField1;
            set => _JdmUserField1 = value;
        }
        private string _JdmUserField1 = string.Empty;

        public string JdmUserField2
        {
            get => _JdmUserField2;
            set => _JdmUserField2 = value;
        }
        private string _JdmUserField2 = string.Empty;

        public string JdmUserField3
        {
            get => _JdmUserField3;
            set => _JdmUserField3 = value;
        }
        private string _JdmUserField3 = string.Empty;
    }
}
