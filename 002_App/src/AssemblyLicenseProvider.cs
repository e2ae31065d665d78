using System;
using System.Collections;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Reflection;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace App
{
    /// <summary>
    /// Creates a <see cref="License"/> which describes the ways in which a class may be licensed.
    /// </summary>
    [ComVisible(false)]
    internal sealed class AssemblyLicenseProvider : LicenseProvider
    {
        // license objects keyed by the Type they license
        internal static Hashtable LicenseKeys = new Hashtable();
        // stores list of all registered assemblies
        internal static ArrayList Assemblies = new ArrayList();

        public AssemblyLicenseProvider()
        {
        }

        /// <summary>
        /// Register a loaded assembly
        /// </summary>
        public static void RegisterAssembly(Assembly assem)
        {
            // No duplicate check: an assembly registered twice is scanned twice in GetLicense.
            int i = Assemblies.Add(assem);
        }

        /// <summary>
        /// Registers the license object for a type
        /// </summary>
        public static void RegisterLicense(Type type, ActivationKey type1)
        {
            // Registering again for the same type replaces the earlier key.
            LicenseKeys[type] = type1;
        }

        /// <summary>
        /// Returns the license object registered for a type
        /// </summary>
        public static ActivationKey FindLicense(Type type)
        {
            // Returns null for an unregistered type or a value that is not an ActivationKey.
            return (LicenseKeys[type] as ActivationKey);
        }

        /// <summary>
        /// Overriding function for the license generation 
        /// </summary>
        /// <returns>
        /// returns a new license class base on the context
        /// </returns>
        public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
        {
            try
            {
                ActivationKey licenseObj = null;
                licenseObj = LicenseKeys[type] as ActivationKey;

                if (context.UsageMode == LicenseUsageMode.Designtime)
                {
                    if (licenseObj == null)
                    {
                        // this control require no licence key
                        return null;
                    }
                    // An empty key triggers IsValid, whose result is discarded. It runs only for
                    // what it does to licenseObj before the key is read below.
                    if (StringUtil.IsNullOrEmpty(licenseObj.LicKey))
                    {
                        bool valid = licenseObj.IsValid();
                    }
                    // Design time saves either the generated activation code or the stored key
                    // into the license context, depending on ggenUnlockLicKey.
                    string expStr = licenseObj.ggenUnlockLicKey ? licenseObj.GetActivationCode() : licenseObj.LicKey;

                    context.SetSavedLicenseKey(type, expStr);
                    // instantiating the License object for DesignTime
                    return new LicenseHandle(licenseObj);
                }
                else
                {
                    // Runtime: the key saved in the context at build time is preferred. Registered
                    // assemblies are searched only when none was saved.
                    string savedKey = context.GetSavedLicenseKey(type, null);
                    if (StringUtil.IsNullOrEmpty(savedKey))
                    {
                        foreach (Assembly filteredAssembly in Assemblies)
                        {
                            foreach (string resName in filteredAssembly.GetManifestResourceNames())
                            {
                                // Each registered assembly's resources are scanned for names
                                // ending in a fixed suffix. Every matching resource is read, so a
                                // later match overwrites an earlier key.
                                if (resName.ToLower().EndsWith(StringTable.ReadString(52654)))
                                {
                                    Stream str = filteredAssembly.GetManifestResourceStream(resName);

                                    if (str != null)
                                    {
                                        IFormatter sr = new BinaryFormatter();
                                        // The binder limits deserialization to Hashtable, object[]
                                        // and string. Any other type throws, which the outer catch
                                        // turns into a null license.
                                        sr.Binder = new LicenseResourceBinder();
                                        object[] licKeys = sr.Deserialize(str) as object[];
                                        str.Close();

                                        if (licKeys != null)
                                        {
                                            // Slot 1 of the resource array holds a Hashtable that
                                            // maps assembly-qualified type names to key strings. A
                                            // shorter array throws and gives a null license.
                                            Hashtable hTable = (Hashtable)licKeys[1];
                                            savedKey = hTable[type.AssemblyQualifiedName] as string;
                                            if (!StringUtil.IsNullOrEmpty(savedKey)) // found the license
                                                licenseObj.LicKey = savedKey;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                        licenseObj.LicKey = savedKey;

                    return new LicenseHandle(licenseObj);
                }

            }
            catch (Exception) { }
            return null;
        }

        /// <summary>
        /// Restricts the license key resources to the types they are made of
        /// </summary>
        private sealed class LicenseResourceBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                if (typeName == typeof(Hashtable).FullName
                    || typeName == typeof(object[]).FullName
                    || typeName == typeof(string).FullName)
                {
                    return Type.GetType(typeName);
                }
                throw new SerializationException("Unexpected type in license resource: " + typeName);
            }
        }
    }
}
