/*
 * Maps a type name, given as a string, to a new, default-constructed instance of the matching
 * class from DravoVia.IFC.IFC2x3, returned as IfcSuperType, or to null when the name matches no
 * entry. CreateIfcSuperType is the only member. It turns the name into a uint with StringHash.iy
 * and switches on that value. Each case then confirms the match by comparing the name with the
 * string that Utf16Hash.iz yields for that case's number. The class holds no fields, so calls
 * share no state and need no set-up or order, and each successful call builds a fresh object.
 */
using DravoVia.IFC.IFC2x3;
using StringHash = DravoVia.Util.JenkinsHash<DravoVia.Util.StringMap32>;
using Utf16Hash = DravoVia.Util.JenkinsHash<DravoVia.Util.UTF16Map32>;
namespace DravoVia.IFC
{
    /// <summary>
    /// Static with no fields, so CreateIfcSuperType keeps no state between calls in this class.
    /// Supporting another name means adding one more case to the switch below and nothing else
    /// here.
    /// </summary>
    public static class IfcInstanceGenerator
    {
        /// <summary>
        /// Returns a new instance for a recognised name and null otherwise, so callers must test
        /// the result before using it. A name is recognised only if two tests pass: the uint from
        /// StringHash.iy equals a case constant, and the name equals that case's comparison string
        /// character for character. An unrecognised name does not raise an exception here; it
        /// simply yields null.
        /// </summary>
        public static IfcSuperType CreateIfcSuperType(string name)
        {
            // The value is kept as uint because several case constants, such as 4053426704 and
            // 2423678668, are above int.MaxValue (2147483647). Narrowing this variable to int
            // would stop those cases from compiling, since the constants would no longer fit the
            // switch type.
            uint hash = StringHash.iy(name);
            // The case constants here are all distinct, so for a given value at most one case
            // label can match. C# tests a label's constant before its when guard, so Utf16Hash.iz
            // and the string comparison run only for the one case whose constant matches. The
            // order of the cases, which runs alphabetically by class name, has no effect on the
            // result.
            switch (hash)
            {
                // Example: if StringHash.iy(name) returns 251751813, only this guard runs. When
                // name equals Utf16Hash.iz("", 57449), the call returns a new
                // IfcAbsorbedDoseMeasure. When it does not, the switch moves past the later
                // labels, none of which carry 251751813, and reaches default, returning null.
                case 251751813 when name == Utf16Hash.iz("", 57449):
                    // Each return builds the object with its parameterless constructor, so the
                    // caller receives a fresh instance holding whatever that constructor sets. No
                    // two calls ever hand back the same object.
                    return new IfcAbsorbedDoseMeasure();

                // The guard uses string ==, an ordinal, case-sensitive comparison. It rules out
                // any other name whose uint happens to equal this constant, so a match on the
                // number alone never creates an object.
                case 730414666 when name == Utf16Hash.iz("", 58482):
                    return new IfcAccelerationMeasure();

                case 365983217 when name == Utf16Hash.iz("", 57697):
                    return new IfcAmountOfSubstanceMeasure();

                case 54627869 when name == Utf16Hash.iz("", 60741):
                    return new IfcAngularVelocityMeasure();

                case 1413018105 when name == Utf16Hash.iz("", 60269):
                    return new IfcAreaMeasure();

                case 1651025102 when name == Utf16Hash.iz("", 61722):
                    return new IfcBoolean();

                case 2423678668 when name == Utf16Hash.iz("", 60272):
                    return new IfcBoxAlignment();

                case 50236350 when name == Utf16Hash.iz("", 58795):
                    return new IfcCompoundPlaneAngleMeasure();

                case 2979146428 when name == Utf16Hash.iz("", 59001):
                    return new IfcContextDependentMeasure();

                case 3039879983 when name == Utf16Hash.iz("", 59577):
                    return new IfcCountMeasure();

                case 1053312301 when name == Utf16Hash.iz("", 62254):
                    return new IfcCurvatureMeasure();

                case 3451794942 when name == Utf16Hash.iz("", 58796):
                    return new IfcDayInMonthNumber();

                case 215995468 when name == Utf16Hash.iz("", 60170):
                    return new IfcDaylightSavingHour();

                case 3969892276 when name == Utf16Hash.iz("", 61221):
                    return new IfcDescriptiveMeasure();

                case 3241717877 when name == Utf16Hash.iz("", 62950):
                    return new IfcDimensionCount();

                case 2209313269 when name == Utf16Hash.iz("", 57602):
                    return new IfcDoseEquivalentMeasure();

                case 3217358694 when name == Utf16Hash.iz("", 62164):
                    return new IfcDynamicViscosityMeasure();

                case 341307147 when name == Utf16Hash.iz("", 58882):
                    return new IfcElectricCapacitanceMeasure();

                case 987590599 when name == Utf16Hash.iz("", 63273):
                    return new IfcElectricChargeMeasure();

                case 661050204 when name == Utf16Hash.iz("", 62736):
                    return new IfcElectricConductanceMeasure();

                case 2304474386 when name == Utf16Hash.iz("", 62844):
                    return new IfcElectricCurrentMeasure();

                case 2972241972 when name == Utf16Hash.iz("", 61956):
                    return new IfcElectricResistanceMeasure();

                case 3596935643 when name == Utf16Hash.iz("", 60531):
                    return new IfcElectricVoltageMeasure();

                case 1605699314 when name == Utf16Hash.iz("", 59892):
                    return new IfcEnergyMeasure();

                case 693507064 when name == Utf16Hash.iz("", 62877):
                    return new IfcFontStyle();

                case 3177358280 when name == Utf16Hash.iz("", 58786):
                    return new IfcFontVariant();

                case 367518115 when name == Utf16Hash.iz("", 63280):
                    return new IfcFontWeight();

                case 190348487 when name == Utf16Hash.iz("", 58947):
                    return new IfcForceMeasure();

                case 3029945272 when name == Utf16Hash.iz("", 59684):
                    return new IfcFrequencyMeasure();

                case 4053426704 when name == Utf16Hash.iz("", 59943):
                    return new IfcGloballyUniqueId();

                case 1723418115 when name == Utf16Hash.iz("", 61486):
                    return new IfcHeatFluxDensityMeasure();

                case 1027268427 when name == Utf16Hash.iz("", 59446):
                    return new IfcHeatingValueMeasure();

                case 4217362055 when name == Utf16Hash.iz("", 57763):
                    return new IfcHourInDay();

                case 2278032469 when name == Utf16Hash.iz("", 59360):
                    return new IfcIdentifier();

                case 3786580445 when name == Utf16Hash.iz("", 57553):
                    return new IfcIlluminanceMeasure();

                case 3973250646 when name == Utf16Hash.iz("", 63420):
                    return new IfcInductanceMeasure();

                case 1200438352 when name == Utf16Hash.iz("", 59267):
                    return new IfcInteger();

                case 644535615 when name == Utf16Hash.iz("", 62233):
                    return new IfcIntegerCountRateMeasure();

                case 614405623 when name == Utf16Hash.iz("", 61514):
                    return new IfcIonConcentrationMeasure();

                case 3839724948 when name == Utf16Hash.iz("", 61219):
                    return new IfcIsothermalMoistureCapacityMeasure();

                case 2565424830 when name == Utf16Hash.iz("", 58440):
                    return new IfcKinematicViscosityMeasure();

                case 323993740 when name == Utf16Hash.iz("", 62924):
                    return new IfcLabel();

                case 3333918734 when name == Utf16Hash.iz("", 62906):
                    return new IfcLengthMeasure();

                case 339205158 when name == Utf16Hash.iz("", 63102):
                    return new IfcLinearForceMeasure();

                case 621788653 when name == Utf16Hash.iz("", 60437):
                    return new IfcLinearMomentMeasure();

                case 2782117500 when name == Utf16Hash.iz("", 59810):
                    return new IfcLinearStiffnessMeasure();

                case 3727369512 when name == Utf16Hash.iz("", 61584):
                    return new IfcLinearVelocityMeasure();

                case 3749344121 when name == Utf16Hash.iz("", 59933):
                    return new IfcLogical();

                case 397217701 when name == Utf16Hash.iz("", 59670):
                    return new IfcLuminousFluxMeasure();

                case 4180232077 when name == Utf16Hash.iz("", 62557):
                    return new IfcLuminousIntensityDistributionMeasure();

                case 1699707051 when name == Utf16Hash.iz("", 60181):
                    return new IfcLuminousIntensityMeasure();

                case 1996082419 when name == Utf16Hash.iz("", 61060):
                    return new IfcMagneticFluxDensityMeasure();

                case 1118450205 when name == Utf16Hash.iz("", 63077):
                    return new IfcMagneticFluxMeasure();

                case 3626262934 when name == Utf16Hash.iz("", 58643):
                    return new IfcMassDensityMeasure();

                case 283970344 when name == Utf16Hash.iz("", 58990):
                    return new IfcMassFlowRateMeasure();

                case 557625650 when name == Utf16Hash.iz("", 61677):
                    // A new entry needs two things: a constant equal to what StringHash.iy returns
                    // for the intended name, and a guard string equal to that name. If the
                    // constant is wrong, that name always lands on default. If the guard string is
                    // wrong, the case can never return its object.
                    return new IfcMassMeasure();

                case 1162544375 when name == Utf16Hash.iz("", 59187):
                    return new IfcMassPerLengthMeasure();

                case 1520041767 when name == Utf16Hash.iz("", 59699):
                    return new IfcMinuteInHour();

                case 2314150457 when name == Utf16Hash.iz("", 60940):
                    return new IfcModulusOfElasticityMeasure();

                case 2703063923 when name == Utf16Hash.iz("", 61283):
                    return new IfcModulusOfLinearSubgradeReactionMeasure();

                case 3806524049 when name == Utf16Hash.iz("", 60244):
                    return new IfcModulusOfRotationalSubgradeReactionMeasure();

                case 1917927928 when name == Utf16Hash.iz("", 57920):
                    return new IfcModulusOfSubgradeReactionMeasure();

                case 385752940 when name == Utf16Hash.iz("", 57439):
                    return new IfcMoistureDiffusivityMeasure();

                case 514120764 when name == Utf16Hash.iz("", 61586):
                    return new IfcMolecularWeightMeasure();

                case 3430703777 when name == Utf16Hash.iz("", 59021):
                    return new IfcMomentOfInertiaMeasure();

                case 4175649763 when name == Utf16Hash.iz("", 60099):
                    return new IfcMonetaryMeasure();

                case 460595591 when name == Utf16Hash.iz("", 62863):
                    return new IfcMonthInYearNumber();

                case 2127189685 when name == Utf16Hash.iz("", 62531):
                    return new IfcNormalisedRatioMeasure();

                case 2499556283 when name == Utf16Hash.iz("", 62832):
                    return new IfcNumericMeasure();

                // IfcPHMeasure sits before IfcParameterValue because the alphabetical order
                // compares characters by code, where uppercase H sorts before lowercase a. Since
                // order does not affect results, this only matters when looking for an entry.
                case 988028594 when name == Utf16Hash.iz("", 60593):
                    return new IfcPHMeasure();

                case 348247918 when name == Utf16Hash.iz("", 63708):
                    return new IfcParameterValue();

                case 3402029979 when name == Utf16Hash.iz("", 62657):
                    return new IfcPlanarForceMeasure();

                case 962065201 when name == Utf16Hash.iz("", 61790):
                    return new IfcPlaneAngleMeasure();

                case 1630303367 when name == Utf16Hash.iz("", 58639):
                    return new IfcPositiveLengthMeasure();

                case 2748658048 when name == Utf16Hash.iz("", 61378):
                    return new IfcPositivePlaneAngleMeasure();

                case 4090119908 when name == Utf16Hash.iz("", 61606):
                    return new IfcPositiveRatioMeasure();

                case 3148639653 when name == Utf16Hash.iz("", 57474):
                    return new IfcPowerMeasure();

                case 1763275050 when name == Utf16Hash.iz("", 58417):
                    return new IfcPresentableText();

                case 3522764843 when name == Utf16Hash.iz("", 58010):
                    return new IfcPressureMeasure();

                case 3290525484 when name == Utf16Hash.iz("", 62502):
                    return new IfcRadioActivityMeasure();

                case 3883855895 when name == Utf16Hash.iz("", 60084):
                    return new IfcRatioMeasure();

                case 284360742 when name == Utf16Hash.iz("", 63134):
                    return new IfcReal();

                case 4236301287 when name == Utf16Hash.iz("", 63560):
                    return new IfcRotationalFrequencyMeasure();

                case 3156875919 when name == Utf16Hash.iz("", 59388):
                    return new IfcRotationalMassMeasure();

                case 366457222 when name == Utf16Hash.iz("", 59790):
                    return new IfcRotationalStiffnessMeasure();

                case 1233765745 when name == Utf16Hash.iz("", 61258):
                    return new IfcSecondInMinute();

                case 2307151690 when name == Utf16Hash.iz("", 60986):
                    return new IfcSectionModulusMeasure();

                case 3165539295 when name == Utf16Hash.iz("", 61644):
                    return new IfcSectionalAreaIntegralMeasure();

                case 1171363196 when name == Utf16Hash.iz("", 63735):
                    return new IfcShearModulusMeasure();

                case 372012300 when name == Utf16Hash.iz("", 58213):
                    return new IfcSolidAngleMeasure();

                case 2841884842 when name == Utf16Hash.iz("", 61132):
                    return new IfcSoundPowerMeasure();

                case 1643969742 when name == Utf16Hash.iz("", 62900):
                    return new IfcSoundPressureMeasure();

                case 3379021588 when name == Utf16Hash.iz("", 58826):
                    return new IfcSpecificHeatCapacityMeasure();

                case 1922469056 when name == Utf16Hash.iz("", 60755):
                    return new IfcSpecularExponent();

                case 4085220919 when name == Utf16Hash.iz("", 59998):
                    return new IfcSpecularRoughness();

                case 3024809196 when name == Utf16Hash.iz("", 61230):
                    return new IfcTemperatureGradientMeasure();

                case 4188728981 when name == Utf16Hash.iz("", 62567):
                    return new IfcText();

                case 4096516046 when name == Utf16Hash.iz("", 63268):
                    return new IfcTextAlignment();

                case 1542758515 when name == Utf16Hash.iz("", 63437):
                    return new IfcTextDecoration();

                // Nearby constants such as 988028594 for IfcPHMeasure, 988952899 here and
                // 989280430 for IfcTimeStamp are still distinct, so each selects only its own
                // case. The switch needs exact equality, not any spacing between values.
                case 988952899 when name == Utf16Hash.iz("", 60049):
                    return new IfcTextFontName();

                case 4000485440 when name == Utf16Hash.iz("", 63538):
                    return new IfcTextTransformation();

                case 1509196167 when name == Utf16Hash.iz("", 61357):
                    return new IfcThermalAdmittanceMeasure();

                case 2604988576 when name == Utf16Hash.iz("", 57706):
                    return new IfcThermalConductivityMeasure();

                case 4219213829 when name == Utf16Hash.iz("", 57793):
                    return new IfcThermalExpansionCoefficientMeasure();

                case 2372386840 when name == Utf16Hash.iz("", 57382):
                    return new IfcThermalResistanceMeasure();

                case 1446521560 when name == Utf16Hash.iz("", 58416):
                    return new IfcThermalTransmittanceMeasure();

                case 3499607316 when name == Utf16Hash.iz("", 58901):
                    return new IfcThermodynamicTemperatureMeasure();

                case 661672013 when name == Utf16Hash.iz("", 63004):
                    return new IfcTimeMeasure();

                case 989280430 when name == Utf16Hash.iz("", 59846):
                    return new IfcTimeStamp();

                case 850312660 when name == Utf16Hash.iz("", 59595):
                    return new IfcTorqueMeasure();

                case 1647781983 when name == Utf16Hash.iz("", 58161):
                    return new IfcVaporPermeabilityMeasure();

                case 3854346504 when name == Utf16Hash.iz("", 59382):
                    return new IfcVolumeMeasure();

                case 95130464 when name == Utf16Hash.iz("", 62693):
                    return new IfcVolumetricFlowRateMeasure();

                case 897800848 when name == Utf16Hash.iz("", 61587):
                    return new IfcWarpingConstantMeasure();

                case 2647278448 when name == Utf16Hash.iz("", 61806):
                    return new IfcWarpingMomentMeasure();

                // This case, like every other, returns directly, so no case falls through into the
                // next. The default label below is the only path that yields null.
                case 1490806314 when name == Utf16Hash.iz("", 57513):
                    return new IfcYearNumber();

                // Reached for any uint that has no case, and also whenever a matching case's guard
                // fails. Returning null rather than throwing leaves the handling of unknown names
                // to the caller.
                default:
                    return null;
            }
        }
    }
}
