using Microsoft.Win32;
using System;

namespace CyviRel.Common.FlaggedFeatures
{
    /// <summary>
    /// Helper class component for Flagged Features (aka Feature Flags FFs)
    /// </summary>
    public class FlaggedFeatureModule
    {
        /// <summary>
        /// Flag for specifying requested feature flag status level. This is global setting for all components that run in the same server / desktop session in the same locality
        /// Reasons Server and Clients to use the same setting is to make sure that common CyviRel.Common - binary is loaded in the same flag mode in both ends.
        /// However, this effects has no relevance for bindings, as bindings must be free to decide whether they want to hook alpha / dev modules or not. 
        /// libs also don't have this limitation.
        /// </summary>
        internal static string BINARY_EXEC_MODE_REGISTER_LABEL = "_BinaryExecutionMode";


        /// <summary>
        /// Appended to the versioned base key path to find the server flag values.
        /// </summary>
        public static string REG_SERVER_FF_KEY_SEGMENT = @"\Server\FeatureFlags";

        internal static bool AckMode(string featureName, CyviRel.Common.FlaggedFeatures.Maturity declaredMaturity, string regKey)
        {
            CyviRel.Common.FlaggedFeatures.Maturity requestedMaturity;
            CyviRel.Common.FlaggedFeatures.Maturity registerReq = TryReadingRegisterSetting(BINARY_EXEC_MODE_REGISTER_LABEL, regKey);
            // A missing or unreadable mode setting defaults to Prod, the strictest level that
            // still enables features.
            requestedMaturity = registerReq == CyviRel.Common.FlaggedFeatures.Maturity.Unspecified ? CyviRel.Common.FlaggedFeatures.Maturity.Prod : registerReq;
            // Off is treated as Prod, so it never switches off every flag.
            if (requestedMaturity == CyviRel.Common.FlaggedFeatures.Maturity.Off)
                requestedMaturity = CyviRel.Common.FlaggedFeatures.Maturity.Prod; //This is to ensure extra safeness on the OFF setting, as reserved for future usage as option to fully disable FF support.

            CyviRel.Common.FlaggedFeatures.Maturity currentMaturity = declaredMaturity;
            // A per-feature registry value overrides the maturity declared in code.
            CyviRel.Common.FlaggedFeatures.Maturity currentMaturityFromSettingStore = TryReadingRegisterSetting(featureName, regKey);
            if (currentMaturityFromSettingStore != CyviRel.Common.FlaggedFeatures.Maturity.Unspecified)
            {
                currentMaturity = currentMaturityFromSettingStore;
            }

            // The requested level is the lowest maturity allowed: Dev accepts Dev, Alpha and Prod;
            // Alpha accepts Alpha and Prod; Prod accepts only Prod. A feature at Off or
            // Unspecified is never enabled.
            switch (requestedMaturity)
            {
                case CyviRel.Common.FlaggedFeatures.Maturity.Dev:
                    if (currentMaturity == CyviRel.Common.FlaggedFeatures.Maturity.Dev || 
                        currentMaturity == CyviRel.Common.FlaggedFeatures.Maturity.Alpha || 
                        currentMaturity == CyviRel.Common.FlaggedFeatures.Maturity.Prod)
                        return true;

                    break;
                case CyviRel.Common.FlaggedFeatures.Maturity.Alpha:
                    if (currentMaturity == CyviRel.Common.FlaggedFeatures.Maturity.Alpha ||
                        currentMaturity == CyviRel.Common.FlaggedFeatures.Maturity.Prod)
                        return true;

                    break;
                case CyviRel.Common.FlaggedFeatures.Maturity.Prod:
                    if (currentMaturity == CyviRel.Common.FlaggedFeatures.Maturity.Prod)
                        return true;

                    break;
            }
            return false;
        }

        internal static CyviRel.Common.FlaggedFeatures.Maturity TryReadingRegisterSetting(string featureName, string regKey)
        {
            try
            {
                // The value is read from the machine-wide key under this fixed versioned path plus
                // the given segment.
                string regMkLocalMachine = $@"Software\Motive\CyviRel\26.6.16115.2{regKey}";

                RegValue regValue =
                    RegistryHelper.ReadRegValue(
                        RegistryHelper.HKEY_LOCAL_MACHINE,
                        RegistryHelper.enumRegistryAccessFlags.eregaccessSystemNative,
                                                       regMkLocalMachine,
                                                       featureName
                                                       );

                if (regValue != null)
                {
                    if (regValue.GetValue() != null)
                    {
                        // The match is exact and case-sensitive; any other text counts as
                        // Unspecified.
                        switch (regValue.GetValue().ToString())
                        {
                            case "OFF":
                                return CyviRel.Common.FlaggedFeatures.Maturity.Off;
                            case "DEV":
                                return CyviRel.Common.FlaggedFeatures.Maturity.Dev;
                            case "ALPHA":
                                return CyviRel.Common.FlaggedFeatures.Maturity.Alpha;
                            case "PROD":
                                return CyviRel.Common.FlaggedFeatures.Maturity.Prod;
                            default:
                                return CyviRel.Common.FlaggedFeatures.Maturity.Unspecified;
                        }
                    }
                }
            }
            catch(Exception)
            {
                // swallow.
            }
            // A missing key or value, or any registry error, yields Unspecified.
            return CyviRel.Common.FlaggedFeatures.Maturity.Unspecified;
        }



        /// <summary>
        /// return localmachine CyviRel product version base registry string content for the binary execution mode
        /// or empty string if not configured / reading registry fails.
        /// </summary>
        /// <returns></returns>
        public static string GetServerBinaryExecutionMode()
        {
            try
            {
                string regMkLocalMachine = $@"Software\Motive\CyviRel\26.6.16115.2{REG_SERVER_FF_KEY_SEGMENT}";

                RegValue regValue =
                    RegistryHelper.ReadRegValue(
                        RegistryHelper.HKEY_LOCAL_MACHINE,
                        RegistryHelper.enumRegistryAccessFlags.eregaccessSystemNative,
                                                       regMkLocalMachine,
                                                       BINARY_EXEC_MODE_REGISTER_LABEL
                                                       );

                if (regValue != null)
                {
                    if (regValue.GetValue() != null)
                    {
                        // The raw registry text is returned without checking that it names a known
                        // level.
                        return regValue.GetValue().ToString();                        
                    }
                }
            }
            catch (Exception)
            {
                // swallow.
            }
            return "";
        }

        /// <summary>
        /// return localmachine CyviRel product version base registry feature specific override, based on windows registry base entries.
        /// or empty string if not configured / reading registry fails.
        /// </summary>
        /// <returns></returns>
        public static string GetServerFeatureFlagMaturityLevelOverride(string featureName)
        {
            CyviRel.Common.FlaggedFeatures.Maturity maturity = TryReadingRegisterSetting(featureName, REG_SERVER_FF_KEY_SEGMENT);
            if (maturity != CyviRel.Common.FlaggedFeatures.Maturity.Unspecified)
            {
                // Gives the enum name in upper case, for example "ALPHA", which matches the
                // registry spelling.
                return $"{maturity.ToString("g").ToUpperInvariant()}";
            }
            return "";
        }
    }
}
